/*
 * Device read contract: events by type and measurements by descriptor over a start–end window, and
 * named states as nullable strings or typed values, each with an optional cancellation token.
 */
using Oblatia.Hes.Exchanger.Core.Model;

namespace AtDataModel.UILib;

public interface IDeviceDataReader
{
    Task<TimestampSequence<Event>> ReadEvents(string eventType, DateTime start, DateTime end, CancellationToken cancellation = default);

    Task<KeyValuePair<MeasurementDescriptor, TimestampSequence<Measurement>>[]> ReadMeasurements(IEnumerable<MeasurementDescriptor> measurementDescriptors, DateTime start, DateTime end, CancellationToken cancellation=default);

    Task<string?> ReadState(string state, CancellationToken cancellation = default);

    Task<T?> ReadState<T>(string state, CancellationToken cancellation = default);
}
