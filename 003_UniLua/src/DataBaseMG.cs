using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Microsoft.Data.Sqlite;
using UnityEngine;

/// <summary>
/// Opens the two databases. ConfigDB is the design data: ConfigDB.sql under StreamingAssets, run
/// into an in-memory SQLite database. UserDB is a SQLite file under persistentDataPath holding the
/// player's local PlayerData table (key/value rows; an equipment slot's row also has its listId and
/// level), which is created the first time UserDB is used.
/// </summary>
public class DataBaseMG : Singleton<DataBaseMG>
{
	private SqliteConnection m_ConfigDB = null;
	private SqliteConnection m_UserDB = null;

	public void initialize()
	{
		if (m_ConfigDB != null)
			m_ConfigDB.Dispose();
		if (m_UserDB != null)
			m_UserDB.Dispose();
		m_UserDB = null;

		m_ConfigDB = new SqliteConnection("Data Source=:memory:");
		m_ConfigDB.Open();
		string sqlPath = Path.Combine(Application.streamingAssetsPath, "ConfigDB.sql");
		if (!File.Exists(sqlPath))
		{
			DebugEx.Error("ConfigDB not found: " + sqlPath);
			return;
		}
		using (SqliteCommand cmd = m_ConfigDB.CreateCommand())
		{
			cmd.CommandText = File.ReadAllText(sqlPath);
			cmd.ExecuteNonQuery();
		}
	}

	/// <summary>
	/// Every row of the table, each cell as a string in column order (NULL reads as empty). A
	/// missing table is logged and gives no rows.
	/// </summary>
	public List<List<string>> ReadFullTable(DatabaseType type, string table)
	{
		List<List<string>> rows = new List<List<string>>();
		try
		{
			using (SqliteCommand cmd = GetConnection(type).CreateCommand())
			{
				cmd.CommandText = "SELECT * FROM " + Quote(table);
				using (SqliteDataReader reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						List<string> row = new List<string>();
						for (int i = 0; i < reader.FieldCount; i++)
						{
							object cell = reader.GetValue(i);
							row.Add(cell is DBNull ? string.Empty : Convert.ToString(cell, CultureInfo.InvariantCulture));
						}
						rows.Add(row);
					}
				}
			}
		}
		catch (SqliteException e)
		{
			DebugEx.Error("ReadFullTable " + table + " failed: " + e.Message);
		}
		return rows;
	}

	/// <summary>
	/// Adds one row whose values fill the table's first columns in order (the others stay empty).
	/// </summary>
	public void InsertInto(DatabaseType type, string table, string[] values)
	{
		List<string> columns = new List<string>();
		using (SqliteCommand cmd = GetConnection(type).CreateCommand())
		{
			cmd.CommandText = "PRAGMA table_info(" + Quote(table) + ")";
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read() && columns.Count < values.Length)
					columns.Add(Quote(reader.GetString(1)));
			}
		}
		List<string> names = new List<string>();
		for (int i = 0; i < values.Length; i++)
			names.Add("@v" + i);
		Execute(type, "INSERT INTO " + Quote(table) + " (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", names) + ")", values);
	}

	/// <summary>
	/// Sets cols[i] to colsvalues[i] on the rows whose selectkey column equals selectvalue.
	/// </summary>
	public void UpdateInto(DatabaseType type, string table, string[] cols, string[] colsvalues, string selectkey, string selectvalue)
	{
		List<string> sets = new List<string>();
		for (int i = 0; i < cols.Length; i++)
			sets.Add(Quote(cols[i]) + " = @v" + i);
		string[] values = new string[colsvalues.Length + 1];
		colsvalues.CopyTo(values, 0);
		values[colsvalues.Length] = selectvalue;
		Execute(type, "UPDATE " + Quote(table) + " SET " + string.Join(", ", sets) + " WHERE " + Quote(selectkey) + " = @v" + colsvalues.Length, values);
	}

	private void Execute(DatabaseType type, string sql, string[] values)
	{
		try
		{
			using (SqliteCommand cmd = GetConnection(type).CreateCommand())
			{
				cmd.CommandText = sql;
				for (int i = 0; i < values.Length; i++)
					cmd.Parameters.AddWithValue("@v" + i, (object)values[i] ?? DBNull.Value);
				cmd.ExecuteNonQuery();
			}
		}
		catch (SqliteException e)
		{
			DebugEx.Error("SQL failed: " + sql + ": " + e.Message);
		}
	}

	private SqliteConnection GetConnection(DatabaseType type)
	{
		if (type == DatabaseType.ConfigDB)
		{
			// The start's version check reads IPConfig before the splash state initializes the databases.
			if (m_ConfigDB == null)
				initialize();
			return m_ConfigDB;
		}

		if (m_UserDB == null)
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			m_UserDB = new SqliteConnection("Data Source=" + Path.Combine(Application.persistentDataPath, "UserDB.db"));
			m_UserDB.Open();
			using (SqliteCommand cmd = m_UserDB.CreateCommand())
			{
				cmd.CommandText = "CREATE TABLE IF NOT EXISTS PlayerData (\"Key\" TEXT, \"Value\" TEXT, \"listId\" TEXT, \"currentLevel\" TEXT)";
				cmd.ExecuteNonQuery();
			}
		}
		return m_UserDB;
	}

	private static string Quote(string name)
	{
		return "\"" + name.Replace("\"", "\"\"") + "\"";
	}
}
