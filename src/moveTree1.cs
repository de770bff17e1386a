public class moveTree1 : StartMenuHandlerMoneyIsland
{
}
