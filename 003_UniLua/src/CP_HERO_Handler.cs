/*
 * Handles replies for hiring, firing and idling heroes. A successful hire builds a RoleData from
 * config tables plus the server's hero record, and registers it with the UI data. It then sets
 * talent skills, marks the shop entry as hired, requests the new hero's items, consumes the hire
 * item, posts HeroNumsChanged and opens the success screen. Fire replies are only logged, and idle
 * replies broadcast a grid-unlock event.
 */
using Net;
using Cmd;
using ProtoBuf;
using UnityEngine;

public class CP_HIRE_HERO_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            if (_byBuff == null) return;

            Hero_Response mHero_Response = SerializerFunc.Deserialize<Hero_Response>(_byBuff);
            CreateHero_Request mCreateHero_Request = SerializerFunc.Deserialize<CreateHero_Request>(_MsgSend);

            // The reward config key is the request's templateidx plus a fixed offset. The
            // unshifted templateidx is reused further down as the shop entry and as the config ID
            // of the item deleted.
            HeroRewordConfig mHeroRewordConfig = Singleton<ConfigMG>.Ins.m_HeroRewordTable.GetConfigByKey(mCreateHero_Request.templateidx + 319493000);
            RoleData mActorInfo = RoleDataMG.GetRoleDataForPlayer(mHeroRewordConfig.ActorHeroID, mHero_Response.herolv);

            ActorCommonConfig pArenaActorConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey(mHeroRewordConfig.ActorHeroID);

            mActorInfo._ImageIcon = pArenaActorConfig.ImageIcon;
            mActorInfo.heroID = mHero_Response.herotid;
            mActorInfo.exptub = mHero_Response.exptub;
            mActorInfo._Level = mHero_Response.herolv;
            mActorInfo.SetEvoloveStar(mHero_Response.advlv);
            mActorInfo.expQuality = mHero_Response.qualexp;
            mActorInfo.SetQuality(mHero_Response.quality, true);

            Singleton<DataCenter>.Ins.mGameRoleSystemUiData.AddHireHero(mActorInfo);

            // The four talent slots are filled from the paired tid_n and lev_n fields of the
            // reply.
            mActorInfo._skillDatas.SetTalentSkillLevel(mHero_Response.tid_1, mHero_Response.lev_1);
            mActorInfo._skillDatas.SetTalentSkillLevel(mHero_Response.tid_2, mHero_Response.lev_2);
            mActorInfo._skillDatas.SetTalentSkillLevel(mHero_Response.tid_3, mHero_Response.lev_3);
            mActorInfo._skillDatas.SetTalentSkillLevel(mHero_Response.tid_4, mHero_Response.lev_4);

            Singleton<HeroShopMG>.Ins.SetHeroShop_ItemData(mCreateHero_Request.templateidx, OnSaleType.HasHired, true);

            HeroIdx_Request request = new HeroIdx_Request();
            request.uid = Singleton<DataCenter>.Ins.m_PlayerData.PlayerId;
            request.herotid = mHeroRewordConfig.ActorHeroID;
            // A follow-up CP_HERO_ITEMS request is sent for the player and the newly hired hero's
            // ActorHeroID.
            BaseMonoMG<NetMG>.Ins.SendToMainSrv<HeroIdx_Request>(NetProtocol.CP_HERO_ITEMS, request);

            Singleton<GlobalMG>.Ins.m_PlayDataController.DeleteItemFromConfigID(mCreateHero_Request.templateidx, 1);
            // The count is set to 1 rather than incremented, just before HeroNumsChanged is
            // posted.
            Singleton<DataCenter>.Ins.currentAddedHeroNums = 1;
            EventMG.GameEvent.PostEvent(GameEventType.HeroNumsChanged);

            GameObject _mHireHeroSuccess = UiFactory.Ins.ShowModalUI(UiPrefabName.HireHeroSuccess, false);
            _mHireHeroSuccess.GetComponent<HireHeroSuccess>().CreateActorAni(mHeroRewordConfig);
        }
        else
        {
            // Any non-OK code, including a failed deserialization path never reached, shows the
            // same generic alert.
            BaseMonoMG<AlertMsgData>.Ins.addPopGameAlert(ProvisoAlertType.kProvisoNoneAlert, GameAlertType.kPopNormal, MsgAlertType.kNone, new CombatEventData(210100005), null, null);
        }
    }
}

public class CP_FIRE_HERO_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            DebugEx.Warn("FIRE hero Success");
        }
        else
        {
            DebugEx.Error("FIRE hero Failed" + _usErrorcode);
        }
    }
}

public class CP_HERO_IDLE_Handler : IBaseMsgHandler
{
    public void HandleMsg(ushort _usErrorcode, byte[] _byBuff, byte[] _MsgSend = null)
    {
        if (_usErrorcode == (ushort)MessageProtocol.OK)
        {
            Singleton<NotificationMG>.Ins.Broadcast(AllEvent.Role_Grid_Open_Lock_Success);
        }
    }
}
