using System;
using System.Web;

/// <summary>
/// Exception whose Source is set to the caller-supplied class name instead of the default.
/// </summary>
public class MyException : Exception
{
    /// <summary>
    /// 自定义异常 保存了Source属性
    /// </summary>
    /// <param name="source">出错的类</param>
    /// <param name="message">错误信息</param>
    /// <param name="inner">内部异常详细信息</param>
    public MyException(string source, string message, Exception inner)
        : base(message, inner) {
            // Overrides the value the runtime would otherwise fill in for Source.
            base.Source = source;
    }

    /// <summary>
    /// 自定义异常 资料Source属性的异常
    /// </summary>
    /// <param name="source">出错的类</param>
    /// <param name="message">错误信息</param>
    public MyException(string source, string message)
        : base(message) {
        base.Source = source;
    }
}
