function [I]=myfplot(strfunc, a, b)
% MYFPLOT Draws f(x), typed as a string in x, on [a, b] in a figure window and returns its
% integral there.
f = str2func(['@(x) ' strfunc]);
figure;
fplot(f, [a b]);
title(strfunc);
drawnow;
I = int_1(strfunc, a, b);
