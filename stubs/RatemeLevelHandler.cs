// Stand-in for the store's rating dialog: no store here, so it shows no dialog and calls back at once.
using System;

public class RatemeLevelHandler {
	static RatemeLevelHandler instance;

	public static RatemeLevelHandler GetInstance() => instance ??= new RatemeLevelHandler();

	public void CompleteLevel(string level, Action callback) => callback();
}
