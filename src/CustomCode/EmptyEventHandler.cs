using UnityEngine;

namespace CustomCode
{
  /// <summary>
  /// Empty event handler.
  /// </summary>
  public delegate void EmptyEventHandler();
}
