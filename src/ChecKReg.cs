namespace Calsarex.Authorize
{
    /// <summary>
    /// 授权验证 处理
    /// </summary>
    public class ChecKReg : CheckReg
    {
    }
}
