/*
 * Turns the given GameObject on after activationDelay seconds through a coroutine, then raises
 * miEvento; each SetActiveDelayed call runs its own timer.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections;
public class ActivaCosas : MonoBehaviour
{
    public UnityEvent miEvento;
    public float activationDelay = 5f;
    private IEnumerator ActiveDelayCoro(GameObject activame)
    {
        // The delay is read once this wait starts.
        yield return new WaitForSeconds(activationDelay);
        activame.SetActive(true);
        miEvento.Invoke();
    }
    public void SetActiveDelayed(GameObject obj)
    {
        Debug.Log("Activando" + obj + " en "+activationDelay+" segundos");
        StartCoroutine(ActiveDelayCoro(obj));
    }
}
