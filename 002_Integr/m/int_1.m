function [I] = int_1(strfunc, a, b)
% INT_1 Integral of f(x), typed as a string in x with element-wise operators, from a to b.
%   I = int_1('x.^2 + sin(x)', 0, 1)
f = str2func(['@(x) ' strfunc]);
I = integral(f, a, b);
