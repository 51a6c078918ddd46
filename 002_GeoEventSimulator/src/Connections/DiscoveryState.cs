/*
 * Carries one progress report from server browsing: the text to show, its phase and step, and for
 * an initializing step the number of steps expected.
 */
namespace GeoEvent.Simulator.Connections {
    public class DiscoveryState {
        public string Text;
        public DiscoveryState(string text, Phase phase, Step step, int maximum) {
            Text = text;
            Phase = phase;
            Step = step;
            Maximum = maximum;
        }
        public Phase Phase { get; set; }
        public Step Step { get; set; }
        public int Maximum { get; set; }
    }
}
