/*
 * Stores pending payment receipts as JSON in one file under the app's persistent data path, keyed
 * by order id. Each public method reads the whole file, and save and delete write it back whole,
 * so the file is the only state and nothing is cached between calls.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// Receipts of purchases not yet confirmed by the server, kept in a file by order id so they can
/// be sent again; each receipt is a set of named strings.
/// </summary>
public class PaymentDataMG
{
    private string FilePath
    {
        get { return Path.Combine(Application.persistentDataPath, "PayJson.json"); }
    }

    private Dictionary<string, Dictionary<string, string>> Read()
    {
        // No file yet means no pending receipts, so an empty map is returned.
        if (!File.Exists(FilePath))
        {
            return new Dictionary<string, Dictionary<string, string>>();
        }
        return JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, string>>>(File.ReadAllText(FilePath));
    }

    private void Write(Dictionary<string, Dictionary<string, string>> data)
    {
        File.WriteAllText(FilePath, JsonSerializer.Serialize(data));
    }

    public Dictionary<string, object> payJson()
    {
        Dictionary<string, object> result = new Dictionary<string, object>();
        foreach (KeyValuePair<string, Dictionary<string, string>> order in Read())
        {
            Dictionary<string, object> fields = new Dictionary<string, object>();
            foreach (KeyValuePair<string, string> field in order.Value)
            {
                fields[field.Key] = field.Value;
            }
            result[order.Key] = fields;
        }
        return result;
    }

    public void savePayJsonFile(string orderId, Dictionary<string, object> dic)
    {
        Dictionary<string, Dictionary<string, string>> data = Read();
        Dictionary<string, string> fields = new Dictionary<string, string>();
        foreach (KeyValuePair<string, object> field in dic)
        {
            // Values are stored as their ToString text, so payJson later returns them as strings,
            // not as their original types.
            fields[field.Key] = field.Value.ToString();
        }
        // A receipt saved again under the same order id replaces the earlier one.
        data[orderId] = fields;
        Write(data);
    }

    public void DelDataByKey(string orderId)
    {
        Dictionary<string, Dictionary<string, string>> data = Read();
        // The file is rewritten only when the order id was present.
        if (data.Remove(orderId))
        {
            Write(data);
        }
    }
}
