/*
 * Declares a callback delegate that receives one ClanResponse.
 */
using UnityEngine;
using com.think.manager.chat;
using com.think.data.cache.player;
using com.think.manager.dialog;
using com.think.messages;

namespace country
{
    public delegate void CountryDelegate(ClanResponse response);
}
