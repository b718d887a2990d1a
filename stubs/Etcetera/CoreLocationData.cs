// Stands in for the Prime31-style plug-ins' location record: where the device is.
public class CoreLocationData
{
    public string locality;
    public string administrativeArea;
    public float latitude;
    public float longitude;
}
