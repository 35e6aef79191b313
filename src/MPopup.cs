/*
 * MPopup takes all behavior from MScene and adds no members.
 */
using UnityEngine;

public class MPopup : MScene {
}
