/*
 * Generic delegate that maps two arguments of independent types to one result.
 */
namespace Enterprise.Common.ExtensionAlgorithms
{
    public delegate T BinaryFunction<TArg1, TArg2, T>(TArg1 x, TArg2 y);
}
