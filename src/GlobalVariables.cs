public static class GlobalVariables
{
    public static float multiplier = 0.02f;
}
