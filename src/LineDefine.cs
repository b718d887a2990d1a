/*
 * States of a game server line in the server list. A line in any other state (3 by default) is
 * closed.
 */
public enum LineDefine
{
    GameServer_OpenSrv = 0,
    GameServer_NewSrv = 1,
    GameServer_OpeningSrv = 2,
}
