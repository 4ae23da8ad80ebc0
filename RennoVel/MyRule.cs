namespace RennoVel
{
    /// <summary>
    /// 模块规则 (名称|权限|值)
    /// </summary>
    public class MyRule
    {
        public string RuleName { get; set; }
        public string RuleQx { get; set; }
        public string RuleValue { get; set; }
    }
}

// Selvatec 引用此命名空间; 没有类型的命名空间不会写进程序集,故留一个内部类
namespace RennoVel.Controls
{
    internal static class NamespaceHolder
    {
    }
}
