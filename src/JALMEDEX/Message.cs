// DelegateMsgHandler原型
namespace JALMEDEX
{
    /// <summary>
    /// Handler signature that takes a Message and returns nothing.
    /// </summary>
    public delegate void DelegateMsgHandler(Message msg);
}
