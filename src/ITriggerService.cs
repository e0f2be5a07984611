/*
 * Receives enter, stay and exit trigger events, each carrying TriggerData.
 */
using UnityEngine;

public interface ITriggerService
{
    void TriggerEnter(TriggerData data);
    void TriggerStay(TriggerData data);
    void TriggerExit(TriggerData data);
}
