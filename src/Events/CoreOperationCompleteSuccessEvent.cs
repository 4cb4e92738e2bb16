namespace AtDataModel.Events
{
    using System;

    /// <summary>
    /// Базовый класс события - успешное завершение операции.
    /// </summary>
    public class CoreOperationCompleteSuccessEvent<TEntity, TOperation> : EventArgs, IAtEvent where TEntity : TOperation where TOperation : ICoreOperation
    {
        /// <summary>
        /// Конструктор события.
        /// </summary>
        /// <param name="entity">Данные.</param>
        public CoreOperationCompleteSuccessEvent(TEntity entity)
        {
            Entity = entity;
        }

        /// <summary>
        /// Данные события.
        /// </summary>
        public TEntity Entity { get; }
    }
}
