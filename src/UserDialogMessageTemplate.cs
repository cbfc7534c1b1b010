/*
 * Event delegate that passes the sending MonoBehaviour and typed arguments.
 */
using UnityEngine;
using UnityEngine.UI;
using UserMessages;
using PrilaVan;

public delegate void MonoBehaviourEventHandler<T>(MonoBehaviour sender, T args);
