using System;
using System.Reflection;
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 将PureMVC简洁起来
/// </summary>
public static class AppFacade
{
    /// <summary>
    /// 注册指令(SendNotification)
    /// </summary>
    /// <param name="notificationName"></param>
    /// <param name="commandType"></param>
    public static void RegisterCommand(string notificationName, Type commandType)
    {
        Facade.Instance.RegisterCommand(notificationName, commandType);
    }

    /// <summary>
    /// 移除指令(SendNotification)
    /// </summary>
    /// <param name="notificationName"></param>
    public static void RemoveCommand(string notificationName)
    {
        Facade.Instance.RemoveCommand(notificationName);
    }

    /// <summary>
    /// 注册代理 
    /// 需要数据层的(数据)
    /// 如 ：LoginProxy
    /// </summary>
    /// <param name="proxy"></param>
    public static void RegisterProxy(IProxy proxy)
    {
        Facade.Instance.RegisterProxy(proxy);
    }

    /// <summary>
    /// 检索代理
    /// 需要数据层的(数据)
    /// 如 ：LoginProxy
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public static T RetrieveProxy<T>() where T : IProxy
    {
        // T must declare a public static field named NAME; if it does not, GetField returns null
        // and the call throws NullReferenceException.
        Type type = typeof(T);
        string proxyName = type.GetField("NAME").GetValue(null).ToString();
        return (T)Facade.Instance.RetrieveProxy(proxyName);
    }

    /// <summary>
    /// 移除代理
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public static void RemoveProxy<T>() where T : IProxy
    {
        Type type = typeof(T);
        // Same NAME field rule as RetrieveProxy.
        string proxyName = type.GetField("NAME").GetValue(null).ToString();
        Facade.Instance.RemoveProxy(proxyName);
    }

    /// <summary>
    /// 注册中介
    /// 渲染层 (UI 动画 表现)
    /// 如：ViewMediator
    /// </summary>
    /// <param name="mediator"></param>
    public static void RegisterMediator(IMediator mediator)
    {
        Facade.Instance.RegisterMediator(mediator);
    }

    /// <summary>
    /// 检索中介者
    /// 渲染层 (UI 动画 表现)
    /// 如：ViewMediator
    /// </summary>
    /// <param name="mediatorName"></param>
    /// <returns></returns>
    public static IMediator RetrieveMediator(string mediatorName)
    {
        return Facade.Instance.RetrieveMediator(mediatorName);
    }

    /// <summary>
    /// 移除中介者
    /// </summary>
    /// <param name="mediatorName"></param>
    /// <returns></returns>
    public static IMediator RemoveMediator(string mediatorName)
    {
        return Facade.Instance.RemoveMediator(mediatorName);
    }

    public static bool HasMediator(string mediatorName)
    {
        return Facade.Instance.HasMediator(mediatorName);
    }

    /// <summary>
    /// 发送通知(派发消息)
    /// </summary>
    /// <param name="name">通知名称</param>
    /// <param name="body">通知 简单数据</param>
    /// <param name="type"></param>
    public static void SendNotification(string name, object body = null, string type = null)
    {
        // Body and type default to null for notifications that carry no data.
        Facade.Instance.SendNotification(name, body, type);
    }

    /// <summary>
    /// 发送通知(派发消息)
    /// </summary>
    /// <typeparam name="T">通知类名</typeparam>
    /// <param name="body">通知 简单数据</param>
    /// <param name="type"></param>
    public static void SendNotification<T>(object body = null, string type = null) where T : ICommand, new()
    {
        // Only the short class name is used, without the namespace, so the command must be
        // registered under typeof(T).Name to receive this.
        string notificationName = typeof(T).Name;
        Facade.Instance.SendNotification(notificationName, body, type);
    }
}
