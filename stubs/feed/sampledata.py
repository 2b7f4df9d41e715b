"""Sample data of the feed stand-in. Days are offsets from the day of the request; a league's
teams file is served only under its season token: Y (this year), Y-1, Y-Y+1 or Y-1-Y. A scope is (type, num), and a baseball scope
(type, num, half) with the half inning as the scope's sub-type."""

LEAGUES = {
    "NHL": ("hockey", "National Hockey League", "Y-Y+1"),
    "AHL": ("hockey", "American Hockey League", "Y"),
    "NBA": ("basketball", "National Basketball Association", "Y"),
    "NFL": ("football", "National Football League", "Y"),
    "MLS": ("soccer", "Major League Soccer", "Y"),
    "MLB": ("baseball", "Major League Baseball", "Y"),
}

TEAMS = {
    "nhl-1": ("Toronto", "Maple Leafs", "TOR"), "nhl-2": ("Montreal", "Canadiens", "MTL"),
    "nhl-3": ("Boston", "Bruins", "BOS"), "nhl-4": ("Ottawa", "Senators", "OTT"),
    "ahl-1": ("Hershey", "Bears", "HER"), "ahl-2": ("Rochester", "Americans", "ROC"),
    "nba-1": ("Chicago", "Bulls", "CHI"), "nba-2": ("Denver", "Nuggets", "DEN"),
    "nba-3": ("Miami", "Heat", "MIA"), "nba-4": ("Phoenix", "Suns", "PHX"),
    "nfl-1": ("Green Bay", "Packers", "GB"), "nfl-2": ("Seattle", "Seahawks", "SEA"),
    "mls-1": ("Portland", "Timbers", "POR"), "mls-2": ("Columbus", "Crew", "CLB"),
    "mls-3": ("Austin", "FC", "ATX"), "mls-4": ("Nashville", "SC", "NSH"),
    "mlb-1": ("Detroit", "Tigers", "DET"), "mlb-2": ("Houston", "Astros", "HOU"),
}


def game(league, id, home, away, state, scope=None, status=None, clock=None, score=None, day=0, hour=19):
    hscore, vscore = score if score else (None, None)
    return {"league": league, "id": id, "home": home, "away": away, "state": state, "scope": scope,
            "scope-status": status, "clock": clock, "hscore": hscore, "vscore": vscore, "day": day, "hour": hour}


GAMES = [
    game("NHL", "nhl-g1", "nhl-1", "nhl-2", "scheduled"),
    game("NHL", "nhl-g2", "nhl-3", "nhl-4", "in-progress", ("period", 2), "in-progress", "00:12:05", (2, 1)),
    game("NHL", "nhl-g3", "nhl-2", "nhl-3", "in-progress", ("period", 1), "complete", None, (0, 0)),
    game("NHL", "nhl-g4", "nhl-4", "nhl-1", "in-progress", ("overtime", 1), "in-progress", "00:03:10", (3, 3)),
    game("NHL", "nhl-g5", "nhl-1", "nhl-3", "in-progress", ("shootout", 1), "in-progress", None, (2, 2)),
    game("NHL", "nhl-g6", "nhl-2", "nhl-4", "complete", ("overtime", 2), None, None, (4, 3)),
    game("NHL", "nhl-g7", "nhl-3", "nhl-1", "delay-other"),
    game("NHL", "nhl-g8", "nhl-4", "nhl-2", "postponed"),
    game("AHL", "ahl-g1", "ahl-1", "ahl-2", "complete", ("period", 3), None, None, (4, 2)),
    game("AHL", "ahl-g2", "ahl-2", "ahl-1", "postponed"),
    game("AHL", "ahl-g3", "ahl-1", "ahl-2", "in-progress", ("period", 1), "in-progress", "00:05:00", (1, 0)),
    game("NBA", "nba-g1", "nba-1", "nba-2", "in-progress", ("period", 3), "in-progress", "00:08:30", (70, 64)),
    game("NBA", "nba-g2", "nba-3", "nba-4", "in-progress", ("period", 2), "complete", None, (51, 55)),
    game("NBA", "nba-g3", "nba-2", "nba-3", "in-progress", ("overtime", 1), "in-progress", None, (99, 99)),
    game("NBA", "nba-g4", "nba-4", "nba-1", "complete", ("period", 4), None, None, (101, 97)),
    game("NBA", "nba-g5", "nba-1", "nba-3", "delay-other"),
    game("NBA", "nba-g6", "nba-2", "nba-4", "scheduled"),
    game("NFL", "nfl-g1", "nfl-1", "nfl-2", "in-progress", ("period", 4), "in-progress", "00:02:00", (21, 17)),
    game("NFL", "nfl-g2", "nfl-2", "nfl-1", "scheduled", day=3, hour=13),
    game("NFL", "nfl-g3", "nfl-1", "nfl-2", "scheduled", day=4, hour=13),
    game("NFL", "nfl-g4", "nfl-2", "nfl-1", "postponed"),
    game("MLS", "mls-g1", "mls-1", "mls-2", "in-progress", ("period", 1), "in-progress", "00:23:10", (1, 0)),
    game("MLS", "mls-g2", "mls-3", "mls-4", "in-progress", ("period", 1), "complete", None, (0, 2)),
    game("MLS", "mls-g3", "mls-2", "mls-3", "in-progress", ("overtime", 1), "in-progress", "01:35:00", (1, 1)),
    game("MLS", "mls-g4", "mls-4", "mls-1", "in-progress", ("shootout", 1), "in-progress", None, (2, 2)),
    game("MLS", "mls-g5", "mls-1", "mls-3", "complete", None, None, None, (3, 1)),
    game("MLS", "mls-g6", "mls-2", "mls-4", "suspended"),
    game("MLB", "mlb-g1", "mlb-1", "mlb-2", "in-progress", ("inning", 5, "top"), "in-progress", None, (3, 2)),
    game("MLB", "mlb-g2", "mlb-2", "mlb-1", "complete", ("inning", 11), None, None, (5, 4)),
    game("MLB", "mlb-g3", "mlb-1", "mlb-2", "delay-rain"),
    game("MLB", "mlb-g4", "mlb-2", "mlb-1", "scheduled", hour=20),
    game("MLB", "mlb-g5", "mlb-2", "mlb-1", "in-progress", ("inning", 7, "bottom"), "complete", None, (1, 1)),
    game("MLB", "mlb-g6", "mlb-1", "mlb-2", "in-progress", ("extra-inning", 1, "bottom"), "in-progress", None, (6, 6)),
]
