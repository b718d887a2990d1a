/*
 * A version update file, read by ClientDataLoader.ParseVersionUpdate; the client reads none of
 * its fields.
 */
public class VersionUpdate
{
}
