function [Q, R] = qrdecomp(A)
% QRDECOMP QR factors of A: Q * R = A, with Q orthogonal and R upper triangular.
[Q, R] = qr(A);
