using System;
using System.Collections.Generic;

namespace ZenmerexGames.Events
{
    public class EventSystem : Singleton<EventSystem>
    {
        private readonly Dictionary<Type, Delegate> listeners = new Dictionary<Type, Delegate>();

        public void AddListener<T>(Action<T> listener)
        {
            listeners[typeof(T)] = Delegate.Combine(listeners.GetValueOrDefault(typeof(T)), listener);
        }

        public void Raise<T>(T e)
        {
            (listeners.GetValueOrDefault(typeof(T)) as Action<T>)?.Invoke(e);
        }
    }
}
