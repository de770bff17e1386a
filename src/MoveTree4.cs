public class MoveTree4 : StartMenuHandlerMoneyIsland
{
}
