/*
 * Tests the table layer over the database manager. Config tables read ConfigDB on first use, and a
 * row with an empty id ends the load. Player data written to UserDB reads back, also through a
 * fresh reader. Each test resets the database singleton first, and the two that write data reset
 * it again at the end so that later tests see the starting tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class DataTests
{
    // A table loads from ConfigDB on first use; lookup by key; an unknown key logs and gives null.
    [Fact]
    public void TableLooksUpKeyAndUnknownKeyLogsNull()
    {
        Singleton<DataBaseMG>.Ins.initialize();
        Singleton<ConfigMG>.Depose();
        ConfigMG cfg = Singleton<ConfigMG>.Ins;
        List<string> errors = new List<string>();
        // Only Error logs are kept; the unknown key must log at that level.
        Action<LogType, string> onLog = (t, m) => { if (t == LogType.Error) errors.Add(m); };
        Application.logMessageReceived += onLog;
        try
        {
            Assert.Equal("Sound/UI/ui_open", cfg.m_SoundTable.GetConfigByKey(330000001).SoundPath);
            Assert.Equal("30", cfg.m_SettingTable.GetConfigByKey("LoadingTime").Value);
            Assert.Null(cfg.m_SoundTable.GetConfigByKey(1));
        }
        finally
        {
            // The handler comes off in finally so that a failed assert does not leave it on the
            // shared log event.
            Application.logMessageReceived -= onLog;
        }
        Assert.Contains(errors, m => m.Contains("given key 1 from Sound"));
    }

    [Fact]
    public void FirstRowWithEmptyIdEndsTheLoad()
    {
        DataBaseMG db = Singleton<DataBaseMG>.Ins;
        db.initialize();
        // The empty-id row sits ahead of a valid one; the Null assert below shows that loading
        // stops there instead of skipping it.
        db.InsertInto(DatabaseType.ConfigDB, "Sound", new string[] { "", "gap" });
        db.InsertInto(DatabaseType.ConfigDB, "Sound", new string[] { "330000099", "after" });
        SoundTable table = new SoundTable();

        Assert.NotNull(table.GetConfigByKey(330000001));
        Assert.Null(table.GetConfigByKey(330000099));
        // Resets the database so the two inserted Sound rows do not reach later tests.
        db.initialize();
    }

    // PlayerDataLocal inserts and updates UserDB's PlayerData, which lives in a file.
    [Fact]
    public void PlayerDataInsertedThenUpdatedReadsBack()
    {
        string old = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DIR");
        // A fresh temp directory each run means the UserDB file starts empty, so the first lookup
        // is null.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DIR", Path.Combine(Path.GetTempPath(), "userdb-" + Guid.NewGuid().ToString("N")));
        try
        {
            Singleton<DataBaseMG>.Ins.initialize();
            LocalDataMg local = new LocalDataMg();
            local.initialize();
            PlayerDataLocal data = local.m_PlayerDataLocal;
            Assert.Null(data.GetConfigByKey("GuideStep"));

            data.InsertIntoDB(new string[] { "GuideStep", "1" });
            data.UpdateIntoDB(new string[] { "Value" }, new string[] { "2" }, "Key", "GuideStep");

            Assert.Equal("2", data.GetConfigByKey("GuideStep").Value);
            // A new PlayerDataLocal also reads "2", so the update reached the stored data and not
            // only this object's copy.
            Assert.Equal("2", new PlayerDataLocal().GetConfigByKey("GuideStep").Value);
        }
        finally
        {
            // Restoring old also clears the variable when old was null.
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DIR", old);
            Singleton<DataBaseMG>.Ins.initialize();
        }
    }
}
