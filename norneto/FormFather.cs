namespace norneto
{
    /// <summary>
    /// 程序窗体的基类
    /// </summary>
    public class FormFather : JMControlsEx.FormEx
    {
    }
}
