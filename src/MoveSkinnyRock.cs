public class MoveSkinnyRock : StartMenuHandlerMoneyIsland
{
}
