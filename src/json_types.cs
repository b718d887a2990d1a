/*
 * Declares JSON token and value-kind enumerations, a wrapper contract for a value usable as both
 * list and ordered dictionary, and delegate shapes for exporting to a JsonWriter and importing
 * values.
 */
using System.Collections;
using System.Collections.Specialized;
using LitJson;

public enum JsonToken
{
    None = 0,
    ObjectStart = 1,
    PropertyName = 2,
    ObjectEnd = 3,
    ArrayStart = 4,
    ArrayEnd = 5,
    Int = 6,
    Long = 7,
    Double = 8,
    String = 9,
    Boolean = 10,
    Null = 11,
}

/// <summary>
/// Shared names do not share numbers with JsonToken (Int is 6 there, 4 here), so the two cannot be
/// cast into each other.
/// </summary>
public enum JsonType
{
    None = 0,
    Object = 1,
    Array = 2,
    String = 3,
    Int = 4,
    Long = 5,
    Double = 6,
    Boolean = 7,
}

public interface IJsonWrapper : IList, IOrderedDictionary
{
    bool IsArray { get; }
    bool IsBoolean { get; }
    bool IsDouble { get; }
    bool IsInt { get; }
    bool IsLong { get; }
    bool IsObject { get; }
    bool IsString { get; }

    bool GetBoolean();
    double GetDouble();
    int GetInt();
    JsonType GetJsonType();
    long GetLong();
    string GetString();

    void SetBoolean(bool val);
    void SetDouble(double val);
    void SetInt(int val);
    void SetJsonType(JsonType type);
    void SetLong(long val);
    void SetString(string val);

    string ToJson();
    void ToJson(JsonWriter writer);
}

internal delegate void ExporterFunc(object obj, JsonWriter writer);
public delegate void ExporterFunc<T>(T obj, JsonWriter writer);

internal delegate object ImporterFunc(object input);
public delegate TValue ImporterFunc<TJson, TValue>(TJson input);
