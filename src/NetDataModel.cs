/*
 * Holds mode selector tokens, the network container and typed operation results. Each selector
 * class has a private constructor and one static instance, so it serves as a marker compared by
 * reference. An AtNet holds its objects and a tree expansion flag. The OperationResult classes tie
 * a result to an operation type, and their factories set Success, Error and, in the generic form
 * with a value, Result.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.Messaging.Messages;

namespace AtDataModel
{
    public sealed class DeviceModeSelector
    {
        /// <summary>
        /// The private constructor makes Selector the only instance that can exist.
        /// </summary>
        private DeviceModeSelector() { }
        public static readonly DeviceModeSelector Selector = new();
    }
    public sealed class NetModeSelector
    {
        private NetModeSelector() { }
        public static readonly NetModeSelector Selector = new();
    }
    public class AtNet : IGetSingleInstance<AtNet>, IUpdate<AtNet>
    {
        /// <summary>
        /// A public field rather than a property, starting as an empty list.
        /// </summary>
        public List<AtNetObject> Objects = new();
        public bool Expanded { get; set; } = true; // свойство, определяющее признак свернутости/развернутости ветки дерева, соответствующей данному атрибуту
    }
    public class OperationResult
    {
        public bool Success { get; init; }
        
        public string? Error { get; init; }

    }
    
    public class OperationResult<TOperation> : OperationResult
        where TOperation : ICoreOperation
    {
        /// <summary>
        /// Error is left null on success.
        /// </summary>
        public static OperationResult<TOperation> CreateSuccessResult() => 
            new() { Success = true };

        /// <summary>
        /// Success keeps its default of false, so only Error is set.
        /// </summary>
        public static OperationResult<TOperation> CreateErrorResult(string errorMessage) => 
            new() { Error = errorMessage };
    }
    
    public class OperationResult<TOperation, TResultValue> : OperationResult<TOperation>
        where TOperation : ICoreOperationWithResultValue<TResultValue>
    {
        public TResultValue? Result { get; init; }

        public static OperationResult<TOperation, TResultValue> CreateSuccessResult(TResultValue resultValue) => 
            new() { Success = true, Result = resultValue };

        /// <summary>
        /// The new modifier hides the base factory, so calls through this type return the derived
        /// type with Result left at its default.
        /// </summary>
        public new static OperationResult<TOperation, TResultValue> CreateErrorResult(string errorMessage) => 
            new() { Success = false, Error = errorMessage };
    }
}
