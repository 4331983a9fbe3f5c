/*
 * Builds display entries for four hero types from the actor config table and Localization;
 * Initialize recreates the list, so calling it again still leaves four entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameHeroEmployUiData
{
    private HeroType[] mHeroTypes = new HeroType[4];

	public List<HeroInfoUIData> mHeroInfoUIDataList;

    public int selectHero;

    public void Initialize()
    {
        mHeroInfoUIDataList = new List<HeroInfoUIData>();

        mHeroTypes[0] = HeroType.ZS;
        mHeroTypes[1] = HeroType.FS;
        mHeroTypes[2] = HeroType.GJS;
        mHeroTypes[3] = HeroType.MS;

        // List index i matches mHeroTypes[i], so entries come in the order ZS, FS, GJS, MS.
        for (int i = 0; i < 4; ++i)
        {
			HeroInfoUIData heroInfoUIData = new HeroInfoUIData();

			// The HeroType value cast to int is the actor config key; names and descriptions are
			// stored as localized text, not as keys.
			ActorCommonConfig actorCommonConfig = Singleton<ConfigMG>.Ins.m_ActorCommonTable.GetConfigByKey((int)(mHeroTypes[i]));

            heroInfoUIData.Name = Localization.instance.Get(actorCommonConfig.Name);
            heroInfoUIData.ImageAtlas = actorCommonConfig.ImageAtlas;
            heroInfoUIData.InsetAtlas = actorCommonConfig.InsetAtlas;
            heroInfoUIData.Describe = Localization.instance.Get(actorCommonConfig.Describe);
            heroInfoUIData.ImageIcon = actorCommonConfig.ImageIcon;
            heroInfoUIData.Inset = actorCommonConfig.Inset;
            heroInfoUIData.heroType = mHeroTypes[i];

            mHeroInfoUIDataList.Add(heroInfoUIData);
        }

    }

}

public class HeroInfoUIData
{
    public HeroType heroType;
	public string Name;
	public string ImageAtlas;
	public string InsetAtlas;
    public string Describe;
    public string ImageIcon;
    public string Inset;
}
