// Stand-in for Windows COM activation, which these machines lack. In the global namespace, so that
// the program's Marshal binds here ahead of System.Runtime.InteropServices.Marshal. The program's
// own folder stands for the registry: a CLSID names the public class there that carries it as its
// GuidAttribute.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

public static class Marshal
{
  /// <summary>
  /// The class registered under the CLSID, or null when there is none.
  /// </summary>
  public static Type GetTypeFromCLSID(Guid clsid)
  {
    return Directory.GetFiles(AppContext.BaseDirectory, "*.dll")
      .SelectMany(path => Assembly.LoadFrom(path).GetExportedTypes())
      .FirstOrDefault(type => type.IsClass && type.IsDefined(typeof(GuidAttribute), false) && type.GUID == clsid);
  }

  /// <summary>
  /// Releases the instance and returns the references left, 0.
  /// </summary>
  public static int ReleaseComObject(object o)
  {
    IDisposable disposable = o as IDisposable;
    if (disposable != null)
    {
      disposable.Dispose();
    }
    return 0;
  }
}
