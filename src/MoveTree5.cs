public class MoveTree5 : StartMenuHandlerMoneyIsland
{
}
