public class MoveTree2 : StartMenuHandlerMoneyIsland
{
}
