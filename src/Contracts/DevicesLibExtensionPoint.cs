/*
 * Two extension points, CommunicationModule and Service, used as plain enum values.
 */
namespace AtDataModel.Contracts
{
    public enum DevicesLibExtensionPoint
    {
        CommunicationModule,
        Service
    }
}
