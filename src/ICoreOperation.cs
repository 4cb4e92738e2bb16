namespace AtDataModel;

/// <summary>
/// Markers of the operations the core performs on an entity. The core's results
/// (OperationResult) are typed by them; they declare no members.
/// </summary>
public interface ICoreOperation
{
}

public interface ICoreOperationWithResultValue<TResult> : ICoreOperation
{
}

public interface ICoreOperationWithoutResultValue : ICoreOperation
{
}

public interface IGetSingleInstance<T> : ICoreOperationWithResultValue<T>
{
}

public interface IGetSingleInstance<T, TCriteria> : ICoreOperationWithResultValue<T>
{
}

public interface IAdd<T> : ICoreOperationWithResultValue<T>
{
}

public interface IAdd<T, TRequest> : ICoreOperationWithResultValue<T>
{
}

public interface IClone<T> : ICoreOperationWithResultValue<T>
{
}

public interface IUpdate<T> : ICoreOperationWithResultValue<T>
{
}

public interface IListItems<T> : ICoreOperationWithResultValue<List<T>>
{
}

public interface IListItems<T, TCriteria> : ICoreOperationWithResultValue<List<T>>
{
}

public interface IDelete<T> : ICoreOperationWithoutResultValue
{
}

public interface ICancel<T> : ICoreOperationWithoutResultValue
{
}

public interface IExchange<T, TRequest> : ICoreOperationWithoutResultValue
{
}
