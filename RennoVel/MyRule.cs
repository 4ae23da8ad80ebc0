/*
 * Plain holder for a rule's RuleName, RuleQx and RuleValue strings, with no checks.
 */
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
