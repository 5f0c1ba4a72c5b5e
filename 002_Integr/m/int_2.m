function [I]=int_2(strfunc, x1, x2, y1, y2)
% INT_2 Double integral of f(x, y), typed as a string in x and y with element-wise operators,
% over x in [x1, x2] and y in [y1, y2].
%   I = int_2('x.*y', 0, 1, 0, 2)
f = str2func(['@(x, y) ' strfunc]);
I = integral2(f, x1, x2, y1, y2);
