/*
 * Power-up kinds, numbered explicitly from 1 to 5, not 0.
 */
using UnityEngine;

public enum PowerUp
{
    HealtUp = 1,
    Speed = 2,
    ancora = 3,
    moltiplicatore = 4,
    timeFreeze = 5
}
