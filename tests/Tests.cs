/*
 * Runs four checks of the singleton base class against the stub engine and counts passes and
 * failures; order matters, since the first Kept component must stay the instance until it is
 * destroyed at the end.
 */
using UnityEngine;
using Util.Singleton;

int passed = 0, failed = 0;

void Check(bool ok)
{
    _ = ok ? passed++ : failed++;
}

Kept first = new GameObject().AddComponent<Kept>();
Check(Kept.Instance == first && first.SawInstance);

Kept duplicate = new GameObject().AddComponent<Kept>();
Check(duplicate.gameObject.Destroyed && Kept.Instance == first && !duplicate.DestroyEventRan);

Loose loose = new GameObject().AddComponent<Loose>();
Check(first.gameObject.KeptOnLoad && !loose.gameObject.KeptOnLoad);

Object.Destroy(first.gameObject);
Check(Kept.Instance == null && first.DestroyEventRan);

System.Console.WriteLine($"{passed} passed, {failed} failed");
// The failure count becomes the exit code, so zero means every check passed.
return failed;

class Kept: SingletonMonoBehaviour<Kept>
{
    public bool SawInstance, DestroyEventRan;

    protected override void Initialize()
    {
        SawInstance = Instance == this;
    }

    protected override void DestroyEvent()
    {
        DestroyEventRan = true;
    }
}

class Loose: SingletonMonoBehaviour<Loose>
{
    public Loose()
    {
        ShouldDontDestroy = false;
    }
}
