/*
 * Contract for objects that read from and write to LitJson data.
 */
using LitJson;


namespace JALMEDEX
{
    public interface IProperty
    {
        string DebugName { get; }
        void Deserialize(JsonData jd);
        JsonWriter Serialize(JsonWriter writer);
    }
}
