/// <summary>
/// A controller slot of InputHandler: built for slot 0 with its ids and empty for the others.
/// </summary>
public class Player {

	public Player(){
	}

	public Player(uint id, uint controller){
	}
}
