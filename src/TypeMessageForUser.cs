/*
 * User message layout: plain, or with an icon.
 */
using UnityEngine;

public enum TypeMessageForUser
{
    Message,
    MessageWithIcon
}
