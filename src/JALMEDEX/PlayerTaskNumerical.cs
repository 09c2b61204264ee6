/*
 * One row of the task table, holding only its description: Deserialize reads the des field of a
 * JSON object, and Serialize writes it into the given writer as an object with a des property and
 * returns that writer.
 */
using LitJson;

namespace JALMEDEX
{
    /* 任务配置表的一行 */
    public sealed class PlayerTaskNumerical : IProperty
    {
        public string des;

        public string DebugName
        {
            get
            {
                return "PlayerTaskNumerical " + des;
            }
        }

        public void Deserialize(JsonData jd)
        {
            des = (string)jd["des"];
        }

        public JsonWriter Serialize(JsonWriter writer)
        {
            writer.WriteObjectStart();
            writer.WritePropertyName("des");
            writer.Write(des);
            writer.WriteObjectEnd();
            return writer;
        }
    }
}
