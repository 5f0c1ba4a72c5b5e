function R = cholesky(A)
% CHOLESKY Upper triangular Cholesky factor R of a symmetric positive definite A: R' * R = A.
R = chol(A);
