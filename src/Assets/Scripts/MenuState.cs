/// <summary>
/// Names the states a menu can be in; Unity can serialize a chosen value.
/// </summary>
[System.Serializable]
public enum MenuState {
	Idle, Title, Options, Achievements, Credits, Loading, Results
}
