/*
 * Holds a named network object and the devices grouped under it. It raises no change
 * notifications, so edits to its properties are not announced to bound views.
 */
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace AtDataModel;

public class AtNetObject : 
    IAdd<AtNetObject, AddAtNetObjectRequest>, IAdd<AtNetObject>, 
    IUpdate<AtNetObject>, IDelete<AtNetObject>, IExchange<AtNetObject, ExchangeRequest>, ICancel<AtNetObject>
{
    public bool Expanded { get; set; } = false;
    public string Caption { get; set; } = "";
    public string About { get; set; } = "";
    public List<AtNetDevice> NetDevices { get; set; } = new List<AtNetDevice>();

}
