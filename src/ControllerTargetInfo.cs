using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Casts a ray along its transform's forward each frame (it sits on the player's camera) and
/// tells every module whether the ray hits something alive.
/// </summary>
public class ControllerTargetInfo : MonoSingleton<ControllerTargetInfo>
{
    private readonly List<IAimTargetModule> modules = new List<IAimTargetModule>();

    public void AddModule(IAimTargetModule module)
    {
        modules.Add(module);
    }

    public void RemoveModule(IAimTargetModule module)
    {
        modules.Remove(module);
    }

    private void Update()
    {
        RaycastHit hit;
        ILifeControl life = null;
        if (Physics.Raycast(new Ray(transform.position, transform.forward), out hit, float.PositiveInfinity, -1))
            life = hit.transform.GetComponent<ILifeControl>();
        foreach (IAimTargetModule module in modules)
        {
            if (life != null)
                module.Set(new TargetInfo { Target = hit.transform, LifeControl = life });
            else
                module.Delete();
        }
        foreach (IAimTargetModule module in modules)
            module.Update();
    }
}
