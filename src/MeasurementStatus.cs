/*
 * Measurement status codes with explicit values from zero to six, Default being zero.
 */
namespace AtDataModel;

public enum MeasurementStatus
{
    Default = 0,
    VS_DATAOK_TIMEOK = 1,
    VS_DATANO_TIMEOK = 2,
    VS_DATAOK_TIMEERR = 3,
    VS_DATANO_TIMEERR = 4,
    VS_DATAWAIT = 5,
    VS_DATAERR = 6,
}
