#!/usr/bin/env python3
"""Stand-in for the sports XML feed service, which can't be reached here.

It listens on 127.0.0.1 and is used as an HTTP proxy (HTTP_PROXY=http://127.0.0.1:PORT), so the
program keeps its own feed URLs. It serves, from sampledata.py, the teams file of a league by
season (404 for a season it has no file for), the 2-day and 7-day schedule files, the Atom
live-score and box-score feeds (only entries newer than newerThan, when given) and the per-game
documents that their entries point to. Dates and seasons are filled in relative to today.
A request whose apiKey is empty is refused.
"""
import datetime
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote, urlsplit
from xml.sax.saxutils import escape

from sampledata import GAMES, LEAGUES, TEAMS

HOST = "http://xml.sportsdirectinc.com"
ATOM = "http://www.w3.org/2005/Atom"


def stamp(when):
    return when.astimezone().isoformat(timespec="milliseconds")


def season(token, year):
    """'Y', 'Y-1', 'Y-Y+1' or 'Y-1-Y' as the season text of the given year."""
    return {"Y": str(year), "Y-1": str(year - 1), "Y-Y+1": "%d-%d" % (year, year + 1),
            "Y-1-Y": "%d-%d" % (year - 1, year)}[token]


def team_xml(team_id):
    location, name, code = TEAMS[team_id]
    return ('<team><id>/sport/team:%s</id><location type="first">%s</location>'
            '<nickname type="nick">%s</nickname><abbreviation type="short">%s</abbreviation></team>'
            % (team_id, escape(location), escape(name), code))


def league_xml(tricode, inner):
    sport, name, _ = LEAGUES[tricode]
    return ('<league><id>/sport/%s/league:%s</id><name>%s</name><code type="tricode">%s</code>%s</league>'
            % (sport, tricode, escape(name), tricode, inner))


def document(inner):
    return '<?xml version="1.0" encoding="utf-8"?><xts><team-sport-content><league-content>%s</league-content></team-sport-content></xts>' % inner


def teams_file(tricode, year_text, today):
    sport, _, found_under = LEAGUES[tricode]
    if year_text != season(found_under, today.year):
        return None
    teams = "".join(team_xml(t) for t in sorted({t for g in GAMES if g["league"] == tricode for t in (g["home"], g["away"])}))
    return document(league_xml(tricode, "<teams>%s</teams>" % teams))


def start(game, today):
    day = today + datetime.timedelta(days=game["day"])
    return datetime.datetime(day.year, day.month, day.day, game["hour"], 0)


def schedule_file(tricode, today):
    competitions = "".join(
        '<competition><id>%s</id><start-date>%s</start-date><home-team-content>%s</home-team-content>'
        '<away-team-content>%s</away-team-content></competition>'
        % (g["id"], start(g, today).isoformat(), team_xml(g["home"]), team_xml(g["away"]))
        for g in GAMES if g["league"] == tricode)
    return document(league_xml(tricode, "") + "<season-content>%s</season-content>" % competitions)


def game_document(game, box):
    scope = ""
    if game.get("scope"):
        kind, num = game["scope"][:2]
        half = ' sub-type="%s"' % game["scope"][2] if len(game["scope"]) > 2 else ""
        scope = '<scope type="%s" num="%s"%s/>' % (kind, num, half)
    if game.get("scope-status"):
        scope += "<scope-status>%s</scope-status>" % game["scope-status"]
    if game.get("clock"):
        scope += "<clock>%s</clock>" % game["clock"]
    stat = "goals" if box else {"baseball": "runs", "basketball": "points", "football": "points"}.get(LEAGUES[game["league"]][0], "goals")

    def side(score):
        return '<stat-group><stat type="%s" num="%s"/></stat-group>' % (stat, score) if score is not None else ""

    competition = ('<competition><id>%s</id><result-scope><competition-status>%s</competition-status>%s</result-scope>'
                   '<home-team-content>%s%s</home-team-content><away-team-content>%s%s</away-team-content></competition>'
                   % (game["id"], game["state"], scope, team_xml(game["home"]), side(game.get("hscore")),
                      team_xml(game["away"]), side(game.get("vscore"))))
    if box:
        competition = "<season-content>%s</season-content>" % competition
    return document(competition)


def atom_feed(tricode, kind, newer_than, key, now):
    entries = ""
    updated = now - datetime.timedelta(minutes=5)
    for game in GAMES:
        if game["league"] != tricode or newer_than is not None and updated <= newer_than:
            continue
        link = "%s/sport/v2/%s/%s/%s/%s.xml?apiKey=%s" % (HOST, LEAGUES[tricode][0], tricode, kind, game["id"], key)
        entries += "<entry><id>%s</id><title>%s</title><updated>%s</updated></entry>" % (escape(link), game["id"], stamp(updated))
    return ('<?xml version="1.0" encoding="utf-8"?><feed xmlns="%s"><title>%s %s</title><updated>%s</updated>%s</feed>'
            % (ATOM, tricode, kind, stamp(now), entries))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = dict((unquote(k), unquote(v)) for k, _, v in (p.partition("=") for p in url.query.split("&") if p))
        if not query.get("apiKey"):
            return self.answer(403, "apiKey missing")
        now = datetime.datetime.now().astimezone()
        body = self.route(url.path.strip("/").split("/"), query, now)
        if body is None:
            return self.answer(404, "not found")
        self.answer(200, body, "application/xml")

    def route(self, parts, query, now):
        today = now.date()
        key = query["apiKey"]
        if parts == ["Atom"]:
            feed = query.get("feed", "").strip("/").split("/")
            tricode = feed[1].upper() if len(feed) == 3 else None
            if tricode not in LEAGUES or feed[2] not in ("livescores", "boxscores"):
                return None
            newer_than = None
            if "newerThan" in query:
                try:
                    newer_than = datetime.datetime.fromisoformat(query["newerThan"]).astimezone()
                except (ValueError, OverflowError):
                    return None
            return atom_feed(tricode, feed[2], newer_than, key, now)
        if len(parts) < 5 or parts[:2] != ["sport", "v2"] or parts[3] not in LEAGUES:
            return None
        tricode = parts[3]
        if parts[4] == "teams" and len(parts) == 7:
            return teams_file(tricode, parts[5], today)
        if parts[4] == "schedule" and len(parts) == 6:
            return schedule_file(tricode, today)
        if parts[4] in ("livescores", "boxscores") and len(parts) == 6:
            game = next((g for g in GAMES if g["id"] + ".xml" == parts[5]), None)
            return game_document(game, parts[4] == "boxscores") if game else None
        return None

    def answer(self, code, body, kind="text/plain"):
        data = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 18080
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
