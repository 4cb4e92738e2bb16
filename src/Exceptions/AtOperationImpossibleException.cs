namespace AtDataModel.Exceptions
{
    using System;

    /// <summary>
    /// Ошибка в процессе выполнения операции
    /// </summary>
    public class AtOperationImpossibleException : Exception
    {
        /// <summary>
        /// Конструктор с указанием причины
        /// </summary>
        public AtOperationImpossibleException(string reason) : base(reason)
        {
        }
    }
}
