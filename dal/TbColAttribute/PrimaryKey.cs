using System;

namespace TbColAttribute
{
    /// <summary>
    /// 标记实体类的主键属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PrimaryKey : Attribute
    {
    }
}
