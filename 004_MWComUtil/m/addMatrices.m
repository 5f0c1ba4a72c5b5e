function r = addMatrices(a, b)
% ADDMATRICES a + b{1} + b{2} + ..., left to right.
r = a;
for k = 1:numel(b)
  r = r + b{k};
end
