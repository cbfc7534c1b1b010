/// <summary>
/// Reasons a device-id request fails: unknown, network, or invalid response.
/// </summary>
public enum YandexAppMetricaRequestDeviceIDError
{
    UNKNOWN,
    NETWORK,
    INVALID_RESPONSE
}
