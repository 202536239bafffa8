using com.think.data.country;
using UnityEngine;
using com.think.manager.chat;
using com.think.data.cache.player;
using com.think.manager.dialog;
using com.think.manager.country;
using com.think.messages;
using com.think.datatunnel;

namespace country
{
    /// <summary>
    /// Receives the clan response from the server.
    /// </summary>
    public delegate void CountryDelegate(ClanResponse response);
}
