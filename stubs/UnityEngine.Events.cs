// Stand-in for Unity, not Unity.
using System;

namespace UnityEngine.Events;

public class UnityEvent
{
    Action calls;
    public void AddListener(Action call) => calls += call;
    public void Invoke() => calls?.Invoke();
}
