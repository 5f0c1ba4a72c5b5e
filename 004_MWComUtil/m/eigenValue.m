function e = eigenValue(a)
% EIGENVALUE The eigenvalues of a, as a column.
e = eig(a);
