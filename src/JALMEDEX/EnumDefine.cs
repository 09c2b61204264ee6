/*
 * Declares the integer enums used across JALMEDEX: game state, task kinds and states, loading
 * progress stages, link points, property value types, directions, motion and flyover states, road
 * types, shop kinds and states, and sign states. A member without an explicit value is one more
 * than the member before it, so inserting a member in the middle shifts every later value.
 */
using LitJson;

namespace JALMEDEX
{
    public enum EGameStateType
    {
        EGST_None = 0,
        EGST_Play,
    }

    public enum EnumTaskType
    {
        e_Task_Type_0 = 0,
        e_Task_Type_1,
        e_Task_Type_2,
        e_Task_Type_3,
        e_Task_Type_4,
        e_Task_Type_5,
        e_Task_Type_6,
        e_Task_Type_7,
        e_Task_Type_8,
        e_Task_Type_9,
    }

    public enum EnumProgressState
    {
        e_Init = 0,
        e_Load,
        e_Download,
        e_Copy,
        e_Decode,
        e_Done,
    };

    public enum EnumLinkPointTy
    {
        e_Point_1 = 0,
        e_Point_2,
    };

    public enum EnumPropertyType
    {
        /// <summary>
        /// Numbering starts at 1, so a field of this type left at its default of 0 holds no named
        /// member; e_Pt_Int is 2 and e_Pt_Vector3List is 12.
        /// </summary>
        e_Pt_Bool = 1,
        e_Pt_Int,
        e_Pt_Float,
        e_Pt_String,
        e_Pt_Vector2,
        e_Pt_Vector3,
        e_Pt_Vector4,
        e_Pt_Color,
        e_Pt_Quaternion,
        e_Pt_Enum,// 非字符串
        e_Pt_StringList,// 字符串数组
        e_Pt_Vector3List// Vector3数组
    }

    public enum EnumApDirection
    {
        e_EadUp = 0,
        e_EadDown,
        e_EadLeft,
        e_EadRight,
    }

    public enum EnumMotionState
    {
        e_Rms_Static = 0,
        e_Rms_Goforward,
        e_Rms_Swerve,
        e_Rms_DirCorrect,
        e_Rms_Sprint,
    }

    public enum EnumFlyoverState
    {
        e_Fs_Null = 0,
        e_Fs_Upward,
        e_Fs_Downward
    }

    /// <summary>
    /// Curve through LoadMap_Sprint take 0 to 7; e_ErtType_Null is set to 99, outside that run, so
    /// casts of 8 through 98 give no named member.
    /// </summary>
    public enum EnumRoadType
    {
        // 贝赛尔曲线
        e_ErtType_Curve = 0,
        // 直线
        e_ErtType_Beeline,
        // 跳跃
        e_ErtType_Jump,
        // 加减速
        e_ErtType_SpeedChange,
        // 加载地图
        e_ErtType_LoadMap,
        // 天桥
        e_ErtType_Flyover,
        // 冲刺
        e_ErtType_Sprint,
        // 选择冲刺
        e_ErtType_LoadMap_Sprint,
        // 空类型
        e_ErtType_Null = 99
    }
    public enum EnumTaskState
    {
        e_Task_Null = 0,
        e_Task_Lock,
        e_Task_UnFinished,
        e_Task_Finished,
        e_Task_Get
    }

    /// <summary>
    /// With no explicit values, e_Ss_Null is 0 and e_Ss_CanNotBuy is 4.
    /// </summary>
    public enum EnumShopState
    {
        e_Ss_Null,
        e_Ss_Selected,
        e_Ss_NoSelected,
        e_Ss_CanBuy,
        e_Ss_CanNotBuy
    }
    
    
    public enum EnumShopType
    {
        e_St_Type_0 =0,
        e_St_Type_1,
        e_St_Type_2,
        e_St_Type_3,
        e_St_Type_4,
        e_St_Type_5
    }

    /// <summary>
    /// e_Ess_Lock is 0, so it is the value of an unset field of this type.
    /// </summary>
    public enum EnumSignState
    {
        e_Ess_Lock,
        e_Ess_Geted,
        e_Ess_Get
    }
}
