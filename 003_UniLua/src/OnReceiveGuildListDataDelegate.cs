/*
 * Callback taking a GuildList from Cmd and returning nothing.
 */
using Cmd;

public delegate void OnReceiveGuildListDataDelegate(GuildList gr);
