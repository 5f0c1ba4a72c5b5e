function [I]=myezsurf(strfunc, a, b, c, d)
% MYEZSURF Draws the surface of f(x, y), typed as a string in x and y, over [a, b] x [c, d] in a
% figure window and returns its double integral there.
f = str2func(['@(x, y) ' strfunc]);
figure;
ezsurf(f, [a b c d]);
drawnow;
I = int_2(strfunc, a, b, c, d);
