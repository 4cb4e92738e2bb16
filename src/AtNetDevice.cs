/*
 * Wraps an AtLibraryDevice as an observable network device for a UI. The Status,
 * LastOperationStatus and Message setters act only when the value changes, and then store it and
 * raise PropertyChanged through the main-thread dispatcher. Assigning CommChannel closes the
 * library's current session, ignoring any error, and then hands a non-null channel to the library.
 * Cancellation uses a single replaceable token source. SelectedNode only accepts nodes from the
 * library's own tree.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;

namespace AtDataModel;
public partial class AtNetDevice : ObservableObject, 
    IGetSingleInstance<AtNetDevice, AtNetDeviceRequest>, IListItems<AtNetDevice, DeviceModeSelector>,
    IAdd<AtNetDevice, AddAtNetDeviceRequest>, IAdd<AtNetDevice>, IAdd<AtNetDevice, AddAtNetDeviceFromDeviceModeToNet>,
    IUpdate<AtNetDevice>, IDelete<AtNetDevice>, 
    IExchange<AtNetDevice, ExchangeRequest>, ICancel<AtNetDevice>
{

    private AtNetDeviceExchangeStatus _status;
    /// <summary>
    /// Текущий статус обмена
    /// </summary>
    public AtNetDeviceExchangeStatus Status
    {
        get => _status;
        protected set
        {
            if (_status != value)
            {
                // The equality check runs on the caller's thread, while the store and
                // PropertyChanged run through the dispatcher, so bound UI sees the change on the
                // main thread.
                GlobalAdminToolsRuntimeContext.GetConfig().MainThreadDispatcher.Invoke(() =>
                {
                    _status = value;
                    OnPropertyChanged(nameof(Status));
                });
            }
        }
    }

    private AtNetDeviceExchangeStatus _lastOperationStatus;
    /// <summary>
    /// Статус обмена операции счтитывания или записи
    /// </summary>
    public AtNetDeviceExchangeStatus LastOperationStatus
    {
        get => _lastOperationStatus;
        protected set
        {
            if (_lastOperationStatus != value)
            {
                GlobalAdminToolsRuntimeContext.GetConfig().MainThreadDispatcher.Invoke(() =>
                {
                    _lastOperationStatus = value;
                    OnPropertyChanged(nameof(LastOperationStatus));
                });
            }
        }
    }

    /// <summary>
    /// Дополнительное текстовое сообщение
    /// </summary>
    private string _message;
    public string Message
    {
        get
        {
            return _message;
        }
        set
        {
            if (_message != value)
            {
                GlobalAdminToolsRuntimeContext.GetConfig().MainThreadDispatcher.Invoke(() =>
                {
                    _message = value;
                    OnPropertyChanged(nameof(Message));
                });
            }
        }
    }

    [ObservableProperty]
    private string _caption;

    [ObservableProperty]
    public int _progress;

    [ObservableProperty]
    private AtNetCommChannel _commChannel;
    /// <summary>
    /// Runs after CommChannel is set. Because it is async void, the setter does not wait for the
    /// session to close, and close errors are swallowed. Assigning null only closes the session.
    /// </summary>
    async partial void OnCommChannelChanged(AtNetCommChannel value)
    {
        try
        {
            await DeviceLib.CloseSession(default);
        }
        catch (Exception) { }
        if (value == null)
            return;

        DeviceLib.SetCommChannel(value);
    }

    public AtLibraryDevice DeviceLib { get;}

    private AtNetExchangeProtocol _protocol;

    public bool CheckedInNetMode = false;

    public AtNetObject NetObject = null;

    private CancellationTokenSource _cts;

    /// <summary>
    /// Each call disposes the previous source and creates a new one, so Cancel only reaches the
    /// token from the latest call. Tokens handed out earlier can no longer be cancelled.
    /// </summary>
    public CancellationToken CreateCancellationToken()
    {
        _cts?.Dispose();
        _cts = new CancellationTokenSource();
        return _cts.Token;
    }

    public void Cancel()
    {
        // Does nothing if CreateCancellationToken has never been called.
        _cts?.Cancel();
    }

    private TreeNode _selectedNode;
    public TreeNode SelectedNode
    {
        get => _selectedNode;
        set
        {
            // Flattens the whole tree, using an empty collection where a node's child list is
            // null, and rejects any node not found by reference. Null is allowed and clears the
            // selection. The check walks every node on each assignment.
            if (value != null && TreeNodes.LinearizeTree(tn => tn.TreeNodes ?? new()).FirstOrDefault(x => x == value) == null)
                throw new Exception("Invalid node");

            if (_selectedNode != value)
            {                
                _selectedNode = value;
                OnPropertyChanged(nameof(SelectedNode));
            }
        }
    }

    /// <summary>
    /// Returns the library's own collection, so changes to it show up here.
    /// </summary>
    public ObservableCollection<TreeNode> TreeNodes => DeviceLib.Data.TreeNodes;

    public AtNetDevice(AtLibraryDevice deviceLib)
    {
        DeviceLib = deviceLib;
        // The caption is read once at construction; later changes in the library do not update
        // Caption.
        _caption = deviceLib.Data.DeviceVersionObj.DeviceLibrary.Caption;
    }

    /// <summary>
    /// Текст комментариев пользователя
    /// </summary>
    public string UsersAbout { get; set; } = "";

    /// <summary>
    /// Сетевой идентификатор
    /// </summary>
    [ObservableProperty]
    public string _serialNumber = "";

    public virtual AtNetExchangeProtocol Protocol
    {
        get => _protocol;
        set
        {
            // Unlike the other properties, this raises PropertyChanged on every assignment, even
            // when the value is unchanged, and does so on the calling thread.
            _protocol = value;
            OnPropertyChanged(nameof(Protocol));
        }
    }
}
