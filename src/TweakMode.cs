/// <summary>
/// A serializable enum of two modes, Simple and Advanced.
/// </summary>
[System.Serializable]
public enum TweakMode{
  Simple,
  Advanced,
}
