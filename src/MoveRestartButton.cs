public class MoveRestartButton : MoveShop
{
}
