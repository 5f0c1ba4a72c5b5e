function [L, U] = ludecomp(A)
% LUDECOMP LU factors of A: L * U = A, with L a row permutation of a lower triangular matrix.
[L, U] = lu(A);
