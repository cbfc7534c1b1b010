/*
 * Pool contracts: pools take objects back through Return, plain or keyed, and returnable objects
 * receive their pool through SetPool. IRootable assigns a root.
 */
using UnityEngine;

public interface IReturnObjectByKey<U, T>
{
    bool Return(U key, T obj);
}

public interface IReturnObject<T>
{
    bool Return(T elem);
}

public interface IReturnableByKey<U, T>
{
    void SetPool(IReturnObjectByKey<U, T> ret);
}

public interface IReturnable<T>
{
    void SetPool(CheckMethod<T> ret);
}

public interface IRootable<T>
{
    void SetRoot(T root);
}
